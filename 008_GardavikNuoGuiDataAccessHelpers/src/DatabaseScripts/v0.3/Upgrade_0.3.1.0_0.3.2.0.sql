-- No schema change from 0.3.1.0 to 0.3.2.0.
SELECT COUNT(*) FROM Version;
