-- No schema change from 1.6.0.1 to 1.6.0.2.
SELECT COUNT(*) FROM Version;
