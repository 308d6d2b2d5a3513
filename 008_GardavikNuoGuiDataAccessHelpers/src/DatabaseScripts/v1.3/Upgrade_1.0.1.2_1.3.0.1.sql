-- No schema change from 1.0.1.2 to 1.3.0.1.
SELECT COUNT(*) FROM Version;
